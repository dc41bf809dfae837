/*
 * Holds a tenant's identifier, its name and the document engine it uses, which is Acuant unless
 * set otherwise.
 */
using System;

using System.Xml.XPath;


namespace DormeVo
{
    public class Customer
    {
        public Guid TenantId { get; set; }
        public string Name { get; set; }
        public DaldaLor.enumEngines DocumentEngine { get; set; } = DaldaLor.enumEngines.Acuant;
    }
}
