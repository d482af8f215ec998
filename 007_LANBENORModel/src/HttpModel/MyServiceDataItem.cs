/*
 * Wraps a list of MyServiceItem entries with a count, each behind a private field and pass-through
 * property.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class MyServiceDataItem
    {


        private List<MyServiceItem> listField;

        /// <summary>
        /// totalCount is a string, unlike the int totals in the other wrappers, and is not checked
        /// against list.Count.
        /// </summary>
        private string totalCountField;


        public List<MyServiceItem> list
        {
            get
            {
                return this.listField;
            }
            set
            {
                this.listField = value;

            }
        }


        public string totalCount
        {
            get
            {
                return this.totalCountField;
            }
            set
            {
                this.totalCountField = value;

            }
        }

    }
}
