/*
 * Builds the DMV section of a results view as a stack of pass/fail panels, one per driver-licence
 * verification check. SetResults loads the document alerts from the engine and drops passed ones
 * when asked. It then walks every DMV profile held in EnterpriseInfo and matches each verification
 * property to a profile property by name through reflection. Boolean outcomes become panels built
 * by CreateAuthenticationPanel and added to the scrollable content container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using DaldaLor.Code;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.Entities;
using DaldaLor.Panels;
using DaldaLor.Utils;


namespace DaldaLor.Panels
{
    public partial class ResultsDMV : UserControl
    {

        /// <summary>
        /// Static, so every instance shares one logger named after this class.
        /// </summary>
        protected static NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// A deferred LINQ query: after the filter in SetResults, each enumeration re-runs the
        /// filter over the engine's alerts.
        /// </summary>
        private IEnumerable<ZenvilixAlert> result_alerts;
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadScrollablePanelContainer PanelContainer;
        private Telerik.WinControls.UI.RadScrollablePanel pnlContentContainer;
        private Telerik.WinControls.RoundRectShape roundRectShape1;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.RotatingRingsWaitingBarIndicatorElement rotatingRingsWaitingBarIndicatorElement1;

        public ResultsDMV()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends panels to the container and never removes earlier ones, so a second call adds a
        /// second set.
        /// </summary>
        public void SetResults(bool showPassAuthInDetails)
        {
            result_alerts = Program.ENGINE.GetDocumentAlerts(showPassAuthInDetails);

            using (this.BeginSuspendlock())
            {
                if (!showPassAuthInDetails)
                {
                    // The passed alerts are filtered here as well as being requested from the
                    // engine with the same flag.
                    result_alerts = result_alerts.Where(f => f.Result != PalidinAuthResult.Passed);
                }

                // A null model list leaves the container untouched.
                List<DMVModel> dmvModels_ = EnterpriseInfo.DMVModels;
                if (dmvModels_ != null)
                {
                    foreach (DMVModel item in dmvModels_)
                    {
                        foreach (DMV_Profiles profile in item.Profiles)
                        {
                            PropertyInfo[] properties = profile.DriverLicenseVerificationResult.GetType().GetProperties();
                            IList<PropertyInfo> propertyInfos = profile.GetType().GetProperties().ToList();
                            // Walks the verification result's properties in the reverse of the
                            // order GetProperties returned them.
                            foreach (var property in Enumerable.Reverse(properties))
                            {
                                try
                                {
                                    object PropertyValue = property.GetValue(profile.DriverLicenseVerificationResult, null);
                                    // The match is a case-insensitive substring test, and the
                                    // first profile property in GetProperties order wins. For
                                    // example, a profile property "Name" would match a
                                    // verification property "FirstNameMatch".
                                    PropertyInfo itemProperty = propertyInfos.FirstOrDefault(p => property.Name.ToLower().Contains(p.Name.ToLower()));
                                    if (itemProperty != null)
                                    {
                                        object propertValueGet = itemProperty.GetValue(profile, null);
                                        // A check is shown only when the profile holds a non-null
                                        // value for the matched property; that value is printed
                                        // under the check's label.
                                        if (propertValueGet != null)
                                        {
                                            Console.WriteLine(result_alerts.Count());
                                            // Evaluar el valor para crear el panel correspondiente
                                            if (PropertyValue != null)
                                            {
                                                // Only boolean outcomes produce a panel; any other
                                                // non-null value is skipped silently.
                                                if (PropertyValue.Equals(false))
                                                {
                                                    // The label capitalises the first letter and inserts
                                                    // a space before each word start. For example,
                                                    // "firstNameMatch" becomes "FirstNameMatch", then "
                                                    // First Name Match", then "First Name Match" after
                                                    // Trim.
                                                    this.pnlContentContainer.Controls.Add(CreateAuthenticationPanel("Failed",
                                                        System.Text.RegularExpressions.Regex.Replace(char.ToUpper(property.Name[0]).ToString() + property.Name.Substring(1), "((?<=[a-z])[A-Z]|[A-Z](?=[a-z]))", " $1").Trim(),
                                                        PalidinAuthResult.Failed, propertValueGet.ToString()));
                                                }
                                                else if (PropertyValue.Equals(true))
                                                {
                                                    this.pnlContentContainer.Controls.Add(CreateAuthenticationPanel("Passed",
                                                        System.Text.RegularExpressions.Regex.Replace(char.ToUpper(property.Name[0]).ToString() + property.Name.Substring(1), "((?<=[a-z])[A-Z]|[A-Z](?=[a-z]))", " $1").Trim(),
                                                        PalidinAuthResult.Passed, propertValueGet.ToString()));
                                                }

                                            }
                                            else
                                            {
                                                // A null verification outcome yields no panel and is
                                                // only written to the console.
                                                Console.WriteLine(string.Format("Property: {0} - {1}", property.Name[0], property.Name.Substring(1)));
                                                Console.WriteLine(string.Format("PropertyValueGet: {0}", propertValueGet));
                                                Console.WriteLine(string.Format("PropertyValue: {0}", PropertyValue));
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failing property is written to the console and skipped, so
                                    // the remaining checks still render.
                                    Console.WriteLine(ex.Message);
                                    continue;
                                }
                            }

                        }
                    }

                }
            }
        }

        /// <summary>
        /// Builds one status panel with an empty title and a colour taken from the auth result. The
        /// check label is the primary value and the profile value sits in a content row beneath it.
        /// </summary>
        private RadPanel CreateAuthenticationPanel(string statusResult, string propertyName, PalidinAuthResult authenticationResult, string properyValuePrint)
        {

            RadPanel radPanel = ResultsPanelFactory.CreateBaseContentPanel("", 3, statusResult, ResultsPanelFactory.MapStatusColor(authenticationResult));
            // First throws if the base panel has no direct child named "__UVTable".
            TableLayoutPanel tableLayoutPanel = (TableLayoutPanel)radPanel.Controls.Find("__UVTable", false).First();

            ResultsPanelFactory.AddPrimaryValue(propertyName, tableLayoutPanel);
            ResultsPanelFactory.AddContentValueDMV(radPanel, " ", $"         {properyValuePrint}", 1);

            // The panel ends with AutoSize set to true.
            radPanel.AutoSize = false;
            radPanel.AutoSize = true;
            return radPanel;
        }

        /// <summary>
        /// Disposes the designer components container, if one was created, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
