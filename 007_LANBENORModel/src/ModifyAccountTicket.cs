/*
 * Pairs two ticket strings, sTicket and vtTicket, both null until set. ModifyAccountInfoInput
 * holds one in stAccountTicket. There is no serialization here.
 */
namespace LANBENOR.Model
{
    public class ModifyAccountTicket
    {
        private string jrx;
        private string jry;
        public ModifyAccountTicket()
        {
        }
        public string sTicket
        {
            get
            {
                return jrx;
            }
            set
            {
                jrx = value;
            }
        }

        public string vtTicket
        {
            get
            {
                return jry;
            }
            set
            {
                jry = value;
            }
        }

    }
}
