/*
 * Abstract WPF control base; each subclass displays a document with its rule override results.
 */
using AssureTec.AssureID.SDK.TransactionDocument;
using System.Windows.Controls;

namespace DaldaLor.Code
{
    public abstract class UVPanel : UserControl
    {
        public abstract void SetResults(Document d, RuleOverrideResult ov_results);
    }
}
