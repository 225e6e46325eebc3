/*
 * Declares an empty abstract layer between ITagSpecificValidator and FileOfSignatoryInformation,
 * so that validator can be referred to by this type.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.ValidationResources.Attributes;
using Selise.Ecap.Entity.ValidationResources.Exceptions;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PRIVALIO.FromPritavik
{
    public abstract class IFileOfSignatoryInformation : ITagSpecificValidator
    {
    }
}
