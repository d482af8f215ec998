/*
 * Groups an account ticket, account info and a list of third-party login entries as plain
 * properties. All three are null until assigned. It has no encode or decode methods.
 */
using System.Collections.Generic;


namespace LANBENOR.Model
{ 
    public class ModifyAccountInfoDto
    {  
        
    	public ModifyAccountInfoDto()
    	{
    	}
        private StAccountTicket jra;
        /// <summary>
        /// 用户账户信息
        /// </summary>
        public StAccountTicket stAccountTicket
	    {
	    	get
            {
                return jra;
            }
	    	set
	    	{
	    		jra = value;
	    	}
	    }

        private StAccountInfo jrb;
        public StAccountInfo stAccountInfo
	    {
	    	get
            {
                return jrb;
            }
	    	set
	    	{
	    		jrb = value;
	    	}
	    }

        /// <summary>
        /// The list is not created here, so a caller must assign one before adding entries.
        /// </summary>
        private List<VtThirdLoginInfo> jrc;
        public List<VtThirdLoginInfo> vtThirdLoginInfo
	    {
	    	get
            {
                return jrc;
            }
	    	set
	    	{
	    		jrc = value;
	    	}
	    }

    }
}
