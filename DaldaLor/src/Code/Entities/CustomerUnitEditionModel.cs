/*
 * Carries a single nullable IsEnterprise flag, where null means no value was set.
 */
namespace DaldaLor.Code.Entities
{
    class CustomerUnitEditionModel
    {
        public CustomerUnitEditionModel() { }

        public bool? IsEnterprise { get; set; }
    }
}
