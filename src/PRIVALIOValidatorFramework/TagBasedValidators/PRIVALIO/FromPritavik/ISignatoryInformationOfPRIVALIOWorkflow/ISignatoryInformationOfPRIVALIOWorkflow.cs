/*
 * Abstract base for the signatory-information validator; it adds nothing to ITagSpecificValidator
 * and only subclasses can construct it.
 */
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Results;


namespace TagValidators.TagBasedValidators.PRIVALIO.FromPritavik
{
    public abstract class ISignatoryInformationOfPRIVALIOWorkflow:ITagSpecificValidator
    {
        protected ISignatoryInformationOfPRIVALIOWorkflow()
        {
        }
    }
   
}
