/*
 * Declares an empty internal class with only a parameterless constructor.
 */
namespace Velreto.Client.Census
{
    class ICD10Validator
    {
        public ICD10Validator()
        { 
            
        }

    }
}
