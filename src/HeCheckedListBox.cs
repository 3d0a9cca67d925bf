/*
 * Checked list box whose ItemHeight setter stores a value, which the getter returns when it is
 * positive and otherwise replaces with the base item height.
 */
using System.Windows.Forms;

namespace HistoryExplorer
{
    public class HeCheckedListBox : CheckedListBox
    {
        public HeCheckedListBox()
        {
            MyItemHeight = 0;
        }
        private int MyItemHeight {get;set;}
        public override int ItemHeight
        {
            get
            {
                // Zero, the constructor's default, and negative values fall back to the base
                // height.
                if (MyItemHeight>0)
                {
                    return MyItemHeight;
                }
                else
                {
                    return base.ItemHeight;
                }
            }
            set
            {
                MyItemHeight = value;
            }
        }
    }
}
