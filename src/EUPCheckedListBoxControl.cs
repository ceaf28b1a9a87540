using System.Collections;
using System.ComponentModel;
using System.Linq;

namespace VelleTix
{
    /// <summary>
    /// A checked list whose Value is the ValueMember values of its checked items.
    /// </summary>
    public class EUPCheckedListBoxControl : DevExpress.XtraEditors.CheckedListBoxControl
    {
        /// <summary>
        /// Setting it checks exactly the items whose value it holds; null checks none.
        /// </summary>
        public IList Value
        {
            get
            {
                return Enumerable.Range(0, Items.Count).Where(GetItemChecked).Select(ItemValue).ToList();
            }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    SetItemChecked(i, value != null && value.Contains(ItemValue(i)));
                }
            }
        }

        private object ItemValue(int index)
        {
            IList list = DataSource as IList ?? (DataSource as IListSource)?.GetList();
            object item = list[index];
            return TypeDescriptor.GetProperties(item)[ValueMember]?.GetValue(item) ?? item;
        }
    }
}
