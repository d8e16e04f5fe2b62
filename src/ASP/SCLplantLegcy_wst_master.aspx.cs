using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ASP
{
    public partial class dataentrysclplanlegacywaste_masteredit_aspx
    {
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            BuildControlTree();
        }

        /// <summary>
        /// The plainest page shell: html and body around one server form, since the dropdowns,
        /// text boxes and validators only render inside a runat=server form.
        /// </summary>
        private void BuildControlTree()
        {
            Controls.Add(new LiteralControl("<!DOCTYPE html>\r\n<html>\r\n<head><title>Legacy Waste Master</title></head>\r\n<body>\r\n"));
            Controls.Add(BuildForm());
            Controls.Add(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        /// <summary>
        /// Adds every control of the checks section in its listed order, each exactly once, since
        /// each caption literal closes the cell of the control before it.
        /// </summary>
        private HtmlForm BuildForm()
        {
            HtmlForm form = new HtmlForm();
            form.ID = "form1";
            form.Controls.Add(BuildAirQualityCheckedCaption());
            form.Controls.Add(BuildAirQualityCheckedDropDown());
            form.Controls.Add(BuildGroundWaterCheckedCaption());
            form.Controls.Add(BuildGroundWaterCheckedDropDown());
            form.Controls.Add(BuildGroundWaterDetailCaption());
            form.Controls.Add(BuildGroundWaterDetailTextBox());
            form.Controls.Add(BuildWastePlasticCheckedCaption());
            form.Controls.Add(BuildWastePlasticCheckedDropDown());
            form.Controls.Add(BuildGoodEarthCheckedCaption());
            form.Controls.Add(BuildGoodEarthCheckedDropDown());
            form.Controls.Add(BuildLeachateCheckedCaption());
            form.Controls.Add(BuildLeachateCheckedDropDown());
            form.Controls.Add(BuildFundAllottedCaption());
            form.Controls.Add(BuildFundAllottedTextBox());
            form.Controls.Add(BuildFundAllottedSpacer());
            form.Controls.Add(BuildFundAllottedValidator());
            form.Controls.Add(BuildPaymentMadeCaption());
            form.Controls.Add(BuildPaymentMadeTextBox());
            form.Controls.Add(BuildPaymentMadeSpacer());
            form.Controls.Add(BuildPaymentMadeValidator());
            form.Controls.Add(BuildNodalAuthorityCaption());
            form.Controls.Add(BuildNodalAuthorityDropDown());
            form.Controls.Add(BuildNodalEngineerNameCaption());
            form.Controls.Add(BuildNodalEngineerNameTextBox());
            form.Controls.Add(BuildNodalEngineerMobileCaption());
            form.Controls.Add(BuildNodalEngineerMobileTextBox());
            form.Controls.Add(BuildChecksTableEnd());
            form.Controls.Add(BuildSubmitButton());
            return form;
        }

        /// <summary>
        /// Posts the form back; CausesValidation stays at its default, so the page validates the
        /// amounts on postback. There is no click handler, since these files hold no save code.
        /// </summary>
        private Button BuildSubmitButton()
        {
            Button button = new Button();
            button.ApplyStyleSheetSkin(this);
            button.ID = "btnSubmit";
            button.Text = "Submit";
            return button;
        }

        /// <summary>
        /// Opens the checks table and its first row, then the value cell that the air quality
        /// dropdown fills.
        /// </summary>
        private LiteralControl BuildAirQualityCheckedCaption()
        {
            return new LiteralControl("\r\n                                            <table>\r\n                                             <tr>\r\n                                               <td style=\"text-align: left; width:600px; \">\r\n                                                    <b>Air Quality Checked ? : </b> </td><td align=\"left\" >\r\n                                                       ");
        }
    }
}
