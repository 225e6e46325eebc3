/*
 * Validates a Connection meant to attach an SnMeetingDetail child to an SnMeeting parent. The
 * constructor saves its two dependencies and registers the rule chain. IsSatisfiedby passes the
 * entity to Validate and returns its result. The rules reject anonymous users, duplicate
 * connections, wrong entity names, identical parent and child IDs, and references to items the
 * repository cannot find.
 */
using FluentValidation;
using FluentValidation.Results;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Engine;
namespace TagValidators;
public partial class SnMeetingDetailOfSnMeeting : ITagSpecificValidator
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;
    public SnMeetingDetailOfSnMeeting(IValidationRepository validationRepository,
                                                            ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;
        // The rules are listed in the order their message keys appear in the result. Because each
        // rule has only one Must, Stop does not cut across rules.
        RuleFor(model => (model as Connection)).Cascade(CascadeMode.Stop).
                                Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
        // In the two-argument Must, arg2 receives ParentEntityID. Only arg1, the whole entity, is
        // used.
        RuleFor(model => (model as Connection).ParentEntityID).Cascade(CascadeMode.Stop).
                                Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");
        RuleFor(model => (model as Connection).ParentEntityID).Cascade(CascadeMode.Stop).
                                Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");
        RuleFor(model => (model as Connection)).Cascade(CascadeMode.Stop).
                                Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");
        RuleFor(model => (model as Connection)).Cascade(CascadeMode.Stop).
                                Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");
        RuleFor(model => (model as Connection)).Cascade(CascadeMode.Stop).
                                Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");
    }
    
    private bool IsParentChildNameValid(EntityBase arg1, string arg2)
    {
        var connection = arg1 as Connection;
        // The names must be exactly "SnMeeting" and "SnMeetingDetail". A swapped pair, with
        // SnMeetingDetail as the parent, fails this rule.
        return connection.ParentEntityName == "SnMeeting" && connection.ChildEntityName == "SnMeetingDetail";
    }

    private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
    {
        var connection = arg1 as Connection;
        // The repository is asked about the exact parent name, parent ID, child name and child ID.
        // A match means a duplicate, so the rule fails.
        return !validationRepository.IsConnectionExists(connection.ParentEntityName,
                                connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
    }

    private  bool NotSameId(EntityBase arg1)
    {
        var connection = arg1 as Connection;
        // For example, a parent ID of "7" and a child ID of "7" produce PARENT_AND_CHILD_ID_SAME.
        return connection.ParentEntityID != connection.ChildEntityID;
    }

    private bool IsLoginUser(EntityBase arg1)
    {
        // The rule is satisfied by any non-null UserId.
        return siteToken.GetSecurityContext().UserId != null;
    }
    private bool ParentExist(EntityBase arg1)
    {
        var connection = arg1 as Connection;
        // A null result from GetFullItemById fails the rule with PARENT_DOES_NOT_EXIST.
        var parentObj = (SnMeeting)validationRepository.GetFullItemById(connection.ParentEntityID, "SnMeeting", typeof(SnMeeting));
        return parentObj != null;
    }
    public override ValidationResult IsSatisfiedby(EntityBase entity)
    {
        // Validate applies every rule registered in the constructor to the given entity.
        return Validate(entity);
    }
}
