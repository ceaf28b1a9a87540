/*
 * Subclasses the DevExpress breadcrumb editor; its constructor only calls the base constructor.
 */
using BLCommon;
using DevExpress.XtraEditors;
using Steamworks;

namespace VelleTix
{
    public class SPPathNavControl : DevExpress.XtraEditors.BreadCrumbEdit
    {
        public SPPathNavControl() : base()
        {

        }
    }

}
