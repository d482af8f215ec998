/*
 * Holds a type code, a name and an account number as plain properties; unlike the protocol structs
 * beside it, it has no WriteTo, ReadFrom or Display.
 */
using System;

namespace LANBENOR.Model
{
    public class UserIdentity
    {
        public UserIdentity()
        {

        }

        /// <summary>
        /// No initializers: Type and Account_id start at 0 and Name at null.
        /// </summary>
        private int type_;
        public int Type
        {
            get
            {
                return type_;
            }
            set
            {
                type_ = value;
            }
        }

        private string name_;
        public string Name
        {
            get
            {
                return name_;
            }
            set
            {
                name_ = value;
            }
        }

        private int account_id_;
        public int Account_id
        {
            get
            {
                return account_id_;
            }
            set
            {
                account_id_ = value;
            }
        }
    }
}
