/*
 * Supplies a ProductsModel to the AsyncData base by reading an XML resource from this assembly and
 * deserializing it in the LoadData override.
 */
using LANBENOR.Model;

using LANBENOR.Utility;

using System.Reflection;




namespace LANBENOR.DataCenter

{
    public class ProductsModelData : AsyncData<ProductsModel>
    {

        #region Constracture

        public ProductsModelData()

        {

        } 
        #endregion



        #region Overrides



        public override ProductsModel LoadData()
        {

            // GetExecutingAssembly is the assembly that holds this class, so Product.xml is looked
            // up there under this full dotted name.
            return XmlSerializer<ProductsModel>.Read(Assembly.GetExecutingAssembly().GetResourceStream("LANBENOR.DataCenter.Configuration.Product.xml"));

        }


        #endregion
    }

}
