/*
 * Builds the controls and literal HTML pieces for a form block of yes/no checks, money amounts and
 * nodal-authority details, laid out as a table with a label and value pair on each side of every
 * row. Shared factory methods give each drop-down, text box and number validator the same skin,
 * CSS class and size. Each Build method also stores its new control in the matching protected
 * field of the base page before returning it, so that field and the rendered control are one
 * instance. Each literal fragment opens by closing the cell that holds the previous control and
 * ends inside an open value cell. The pieces therefore form valid markup only when added in table
 * order, finishing with the fragment that closes the table.
 */
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASP
{
    public partial class dataentrysclplanlegacywaste_masteredit_aspx : sbm.dataentrysclplanlegacywaste_masteredit, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {
        /// <summary>
        /// Creates an empty, styled drop-down; the callers add the items. It is used both for the
        /// Yes/No checks and for the nodal-authority list. The skin is applied first, so any size,
        /// font or class that the skin sets is overwritten by the explicit assignments that follow.
        /// </summary>
        private DropDownList CreateCheckDropDown(string id)
        {
            DropDownList list = new DropDownList();
            list.ApplyStyleSheetSkin(this);
            list.ID = id;
            list.CssClass = "form-control";
            list.Height = Unit.Pixel(30);
            list.Width = Unit.Pixel(140);
            list.Font.Bold = true;
            // The font size is given as a FontUnit that wraps a pixel Unit, so it renders as 14px
            // rather than as a named size.
            list.Font.Size = new FontUnit(Unit.Pixel(14));
            return list;
        }

        /// <summary>
        /// Serves both free-text entries and the amount boxes. MaxLength limits the rendered input
        /// to 250 characters, and width and height follow the drop-downs so the two columns line
        /// up.
        /// </summary>
        private TextBox CreateEntryTextBox(string id)
        {
            TextBox box = new TextBox();
            box.ApplyStyleSheetSkin(this);
            box.ID = id;
            box.MaxLength = 250;
            box.CssClass = "form-control";
            box.Width = Unit.Pixel(183);
            box.Height = Unit.Pixel(30);
            return box;
        }

        /// <summary>
        /// DataTypeCheck only tests whether the text converts to a Double, and no ControlToCompare
        /// or ValueToCompare is used. For example, "12.5" passes and "12.5x" fails. An empty box is
        /// not checked by a CompareValidator, so a blank amount passes. Dynamic display reserves no
        /// space while the value is valid.
        /// </summary>
        private CompareValidator CreateNumberValidator(string id, string controlToValidate)
        {
            CompareValidator validator = new CompareValidator();
            validator.ApplyStyleSheetSkin(this);
            validator.ID = id;
            // ControlToValidate is resolved by ID within the same naming container. The string
            // passed in must therefore equal the target text box's ID exactly.
            validator.ControlToValidate = controlToValidate;
            validator.Type = ValidationDataType.Double;
            validator.Display = ValidatorDisplay.Dynamic;
            validator.Operator = ValidationCompareOperator.DataTypeCheck;
            validator.ErrorMessage = "*Not a valid number.";
            validator.ForeColor = Color.Red;
            return validator;
        }

        /// <summary>
        /// Each ListItem built from text alone has a value equal to its text, so the posted value
        /// is "Yes" or "No". With nothing selected, a drop-down reports the first item, so "Yes" is
        /// shown by default.
        /// </summary>
        private void AddYesNoItems(ListItemCollection items)
        {
            items.Add(new ListItem("Yes"));
            items.Add(new ListItem("No"));
        }

        /// <summary>
        /// A fixed list of three options whose values equal their display text. As with the Yes/No
        /// lists, the first item is the default selection.
        /// </summary>
        private void AddNodalAuthorityItems(ListItemCollection items)
        {
            items.Add(new ListItem("KMDA"));
            items.Add(new ListItem("SUDA"));
            items.Add(new ListItem("ULB"));
        }

        /// <summary>
        /// Each call creates a fresh control and overwrites the field. The control returned is the
        /// one the field refers to.
        /// </summary>
        private DropDownList BuildAirQualityCheckedDropDown()
        {
            ddlair_qlty_chkd = CreateCheckDropDown("ddlair_qlty_chkd");
            AddYesNoItems(ddlair_qlty_chkd.Items);
            return ddlair_qlty_chkd;
        }

        private LiteralControl BuildGroundWaterCheckedCaption()
        {
            // Closes the cell holding the air-quality drop-down and adds an empty separator cell.
            // It then writes the right-hand label and opens the value cell for the ground-water
            // drop-down.
            return new LiteralControl("\r\n                                                </td> \r\n                                                <td></td>\r\n                                               <td style=\"text-align: left; width:600px; \">\r\n                                                    <b>Ground Water Checked ? : </b> </td><td align=\"left\" >\r\n                                                       ");
        }

        private DropDownList BuildGroundWaterCheckedDropDown()
        {
            ddlgrnd_wtr_chkd = CreateCheckDropDown("ddlgrnd_wtr_chkd");
            AddYesNoItems(ddlgrnd_wtr_chkd.Items);
            return ddlgrnd_wtr_chkd;
        }

        private LiteralControl BuildGroundWaterDetailCaption()
        {
            // Ends the current row and inserts a blank spacer row of two empty label and value
            // pairs at 20px height. It then starts a new row whose left label is the ground-water
            // detail caption.
            return new LiteralControl("\r\n                                                </td>\r\n                                            </tr>\r\n                                             <tr>\r\n                                                <td style=\"text-align: left; width:600px; height:20px;\">\r\n                                                    </td><td align=\"left\">\r\n                                                </td>\r\n                                                <td></td>\r\n                                                <td style=\"text-align: left; width:600px; height:20px;\">\r\n                                                    </td><td align=\"left\">\r\n                                                </td>\r\n                                            </tr>\r\n                                             <tr>\r\n                                                <td style=\"text-align: left;\">\r\n                                                    <b>Ground Water Checked In detail : </b> </td><td align=\"left\">\r\n                                                       ");
        }

        /// <summary>
        /// Free-text detail box; no validator is built for it.
        /// </summary>
        private TextBox BuildGroundWaterDetailTextBox()
        {
            txtgrnd_wtr_chkd_dtl = CreateEntryTextBox("txtgrnd_wtr_chkd_dtl");
            return txtgrnd_wtr_chkd_dtl;
        }

        private LiteralControl BuildWastePlasticCheckedCaption()
        {
            // Closes the detail box's cell and fills the right half of that row with empty cells.
            // It then adds a blank spacer row and starts the next row with the waste-plastic label
            // on the left.
            return new LiteralControl("\r\n                                                      \r\n                                                </td>\r\n                                                <td></td>\r\n                                                <td style=\"text-align: left; width:600px; height:20px;\">\r\n                                                    </td><td align=\"left\">\r\n                                                </td>\r\n                                            </tr>\r\n                                             <tr>\r\n                                                <td style=\"text-align: left; width:600px; height:20px;\">\r\n                                                    </td><td align=\"left\">\r\n                                                </td>\r\n                                                <td></td>\r\n                                                <td style=\"text-align: left; width:600px; height:20px;\">\r\n                                                    </td><td align=\"left\">\r\n                                                </td>\r\n                                            </tr>\r\n                                             <tr>\r\n                                              <td style=\"text-align: left; width:600px; \">\r\n                                                    <b>Waste Plastic Checked ? : </b> </td><td align=\"left\" >\r\n                                                       ");
        }

        private DropDownList BuildWastePlasticCheckedDropDown()
        {
            ddlwst_plastic_chkd = CreateCheckDropDown("ddlwst_plastic_chkd");
            AddYesNoItems(ddlwst_plastic_chkd.Items);
            return ddlwst_plastic_chkd;
        }

        private LiteralControl BuildGoodEarthCheckedCaption()
        {
            // Right-hand label of the waste-plastic row. It closes the drop-down cell and adds the
            // separator cell before the label.
            return new LiteralControl("\r\n                                                </td>\r\n                                                <td></td>\r\n                                               <td style=\"text-align: left; width:600px; \">\r\n                                                    <b>Good Earth Checked ? : </b> </td><td align=\"left\" >\r\n                                                       ");
        }

        private DropDownList BuildGoodEarthCheckedDropDown()
        {
            ddlgood_hlth_chkd = CreateCheckDropDown("ddlgood_hlth_chkd");
            AddYesNoItems(ddlgood_hlth_chkd.Items);
            return ddlgood_hlth_chkd;
        }

        private LiteralControl BuildLeachateCheckedCaption()
        {
            // Ends the waste-plastic and good-earth row and adds a spacer row. It then opens a new
            // row with the leachate label on the left.
            return new LiteralControl("\r\n                                                </td>\r\n                                            </tr>\r\n                                             <tr>\r\n                                                <td style=\"text-align: left; width:600px; height:20px;\">\r\n                                                    </td><td align=\"left\">\r\n                                                </td>\r\n                                                <td></td>\r\n                                                <td style=\"text-align: left; width:600px; height:20px;\">\r\n                                                    </td><td align=\"left\">\r\n                                                </td>\r\n                                            </tr>\r\n\r\n                                            <tr>\r\n                                            \r\n                                                <td style=\"text-align: left; width:600px; \">\r\n                                                    <b>Leachate Checked ? : </b> </td><td align=\"left\" >\r\n                                                       ");
        }

        private DropDownList BuildLeachateCheckedDropDown()
        {
            ddlleachate_chkd = CreateCheckDropDown("ddlleachate_chkd");
            AddYesNoItems(ddlleachate_chkd.Items);
            return ddlleachate_chkd;
        }

        private LiteralControl BuildFundAllottedCaption()
        {
            // Right-hand label of the leachate row. The amount is asked for in lakh rupees, so a
            // value of 2.5 means 2.5 lakh.
            return new LiteralControl("\r\n                                                </td>\r\n                                                <td></td>\r\n                                               <td style=\"text-align: left; width:600px;\">\r\n                                                    <b>Fund Alloted (Rs. in Lakh) : </b> </td><td align=\"left\">\r\n                                                        ");
        }

        private TextBox BuildFundAllottedTextBox()
        {
            txtfund_allotd = CreateEntryTextBox("txtfund_allotd");
            return txtfund_allotd;
        }

        /// <summary>
        /// Whitespace kept between the amount box and its validator, so the error text renders in
        /// the same cell just after the box.
        /// </summary>
        private LiteralControl BuildFundAllottedSpacer()
        {
            return new LiteralControl("\r\n                                                        ");
        }

        private CompareValidator BuildFundAllottedValidator()
        {
            // Targets the box by the ID string "txtfund_allotd". Renaming that text box's ID
            // without changing this argument would break the link.
            CompareValidator58 = CreateNumberValidator("CompareValidator58", "txtfund_allotd");
            return CompareValidator58;
        }

        private LiteralControl BuildPaymentMadeCaption()
        {
            // Closes the fund row, adds a spacer row, and starts a new row with the payment label
            // on the left.
            return new LiteralControl(" \r\n                                                </td>\r\n                                            </tr>\r\n                                             <tr>\r\n                                                <td style=\"text-align: left; width:600px; height:20px;\">\r\n                                                    </td><td align=\"left\">\r\n                                                </td>\r\n                                                <td></td>\r\n                                                <td style=\"text-align: left; width:600px; height:20px;\">\r\n                                                    </td><td align=\"left\">\r\n                                                </td>\r\n                                            </tr>\r\n                                            <tr>\r\n                                            \r\n                                                <td style=\"text-align: left;\">\r\n                                                    <b>Payment made (Rs. in Lakh) : </b> </td><td align=\"left\">\r\n                                                       ");
        }

        private TextBox BuildPaymentMadeTextBox()
        {
            txtpaymnt_made = CreateEntryTextBox("txtpaymnt_made");
            return txtpaymnt_made;
        }

        private LiteralControl BuildPaymentMadeSpacer()
        {
            // Same role as the fund spacer: it keeps the payment validator in the payment box's
            // cell.
            return new LiteralControl("\r\n                                                       ");
        }

        private CompareValidator BuildPaymentMadeValidator()
        {
            // Checks that the payment amount parses as a number, in the same way as the fund
            // amount.
            CompareValidator59 = CreateNumberValidator("CompareValidator59", "txtpaymnt_made");
            return CompareValidator59;
        }

        private LiteralControl BuildNodalAuthorityCaption()
        {
            // Right-hand label of the payment row, followed by the open cell for the
            // nodal-authority drop-down.
            return new LiteralControl(" \r\n                                                </td>\r\n                                                <td></td>\r\n                                               <td style=\"text-align: left; width:600px; \">\r\n                                                    <b>Nodal Authority for implementation : </b> </td><td align=\"left\" >\r\n                                                       ");
        }

        private DropDownList BuildNodalAuthorityDropDown()
        {
            ddlnodal_auth = CreateCheckDropDown("ddlnodal_auth");
            // Fills the list with the three authority options instead of Yes/No, while using the
            // same drop-down styling.
            AddNodalAuthorityItems(ddlnodal_auth.Items);
            return ddlnodal_auth;
        }

        private LiteralControl BuildNodalEngineerNameCaption()
        {
            // Ends the payment and nodal-authority row, adds a spacer row, and opens the row for
            // the engineer's name on the left.
            return new LiteralControl("\r\n                                                </td>\r\n                                            </tr>\r\n                                             <tr>\r\n                                                <td style=\"text-align: left; width:600px; height:20px;\">\r\n                                                    </td><td align=\"left\">\r\n                                                </td>\r\n                                                <td></td>\r\n                                                <td style=\"text-align: left; width:600px; height:20px;\">\r\n                                                    </td><td align=\"left\">\r\n                                                </td>\r\n                                            </tr>\r\n                                            <tr>\r\n                                            \r\n                                                <td style=\"text-align: left;\">\r\n                                                    <b>Concerned Nodal Engineer - Name : </b> </td><td align=\"left\">\r\n                                                       ");
        }

        private TextBox BuildNodalEngineerNameTextBox()
        {
            txtcon_nodal_engg = CreateEntryTextBox("txtcon_nodal_engg");
            return txtcon_nodal_engg;
        }

        private LiteralControl BuildNodalEngineerMobileCaption()
        {
            // Right-hand label of the engineer row, for the mobile number.
            return new LiteralControl("\r\n                                                       \r\n                                                </td>\r\n                                                <td></td>\r\n                                               <td style=\"text-align: left; width:600px;\">\r\n                                                    <b>Concerned Nodal Engineer - Mobile No : </b> </td><td align=\"left\">\r\n                                                        ");
        }

        /// <summary>
        /// The mobile number uses the general text box with its 250-character limit, and no number
        /// validator is built for it.
        /// </summary>
        private TextBox BuildNodalEngineerMobileTextBox()
        {
            txtcon_nodal_engg_cntno = CreateEntryTextBox("txtcon_nodal_engg_cntno");
            return txtcon_nodal_engg_cntno;
        }

        private LiteralControl BuildChecksTableEnd()
        {
            // Closes the mobile-number cell and row, adds one last spacer row, and closes the
            // table, so it must be the final piece of this block.
            return new LiteralControl("\r\n                                                        \r\n                                                </td>\r\n                                            </tr>\r\n                                             <tr>\r\n                                                <td style=\"text-align: left; width:600px; height:20px;\">\r\n                                                    </td><td align=\"left\">\r\n                                                </td>\r\n                                                <td></td>\r\n                                                <td style=\"text-align: left; width:600px; height:20px;\">\r\n                                                    </td><td align=\"left\">\r\n                                                </td>\r\n                                            </tr>\r\n                                            </table>\r\n                                            ");
        }
    }
}
