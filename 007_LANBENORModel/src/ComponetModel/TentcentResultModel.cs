/*
 * Carries a result envelope made of an int code, a Data payload and a msg string, each kept in a
 * backing field whose name ends in 1. Nothing is validated. Until they are assigned, code is 0 and
 * data and msg are null.
 */
namespace LANBENOR.Model.ComponetModel
{
    public class TentcentResultModel
    {
        public TentcentResultModel()
        {
        }
        private int code1;
        public int code
        {
            get
            {
                return code1;
            }
            set
            {
                code1 = value;
            }
        }
        private Data data1;
        public Data data
        {
            get
            {
                return data1;
            }
            set
            {
                data1 = value;
            }
        }
        private string msg1;
        public string msg
        {
            get
            {
                return this.msg1;
            }
            set
            {
                this.msg1 = value;
            }
        }
    }
}
