/*
 * Declares the control fields for the checks block of the legacy-waste edit page. The ASP partial
 * class derives from this page and assigns each field as it builds the matching control, so
 * members here reach those same instances.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace sbm
{
    public partial class dataentrysclplanlegacywaste_masteredit : System.Web.UI.Page
    {
        protected DropDownList ddlair_qlty_chkd;
        protected DropDownList ddlgrnd_wtr_chkd;
        protected TextBox txtgrnd_wtr_chkd_dtl;
        protected DropDownList ddlwst_plastic_chkd;
        protected DropDownList ddlgood_hlth_chkd;
        protected DropDownList ddlleachate_chkd;
        protected TextBox txtfund_allotd;
        /// <summary>
        /// Each of these two validators checks, by ID, the amount box declared just before it.
        /// </summary>
        protected CompareValidator CompareValidator58;
        protected TextBox txtpaymnt_made;
        protected CompareValidator CompareValidator59;
        protected DropDownList ddlnodal_auth;
        protected TextBox txtcon_nodal_engg;
        protected TextBox txtcon_nodal_engg_cntno;
    }
}
