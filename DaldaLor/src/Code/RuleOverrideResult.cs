/*
 * Holds the outcome of a rule override: the attention descriptors involved, the replacement result
 * and a document locator.
 */
using System.Collections.Generic;
using DaldaLor.Code.DocEngines;

namespace DaldaLor.Code
{
    public class RuleOverrideResult
    {
        public List<ResultOverrideDescriptor> OVERRIDE_ATTENTIONS { get; set; }
        public PalidinAuthResult OverrideResult { get; set; }
        public string DocumentLocator { get; set; }
    }
}
