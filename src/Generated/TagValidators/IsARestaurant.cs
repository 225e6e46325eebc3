/*
 * Accepts a Restaurant only for an admin who is signed in. The validator is non-generic and
 * receives any entity. Its rules sit inside a When block, so they run only when the runtime type
 * is exactly Restaurant. Each call re-reads the security context. The login check and the admin
 * check are separate rules, so a request can fail both at once.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.IDM;
using Selise.Ecap.GraphQL.TagValidator;
using System.Linq;

namespace TagValidators
{
    public class IsARestaurant : ITagSpecificValidator
    {
        private readonly Selise.Ecap.Infrastructure.ISecurityContextProvider _siteToken;
        /// <summary>
        /// This is the role name that isAdminUser looks for in the security context's Roles. It is
        /// set once in the constructor.
        /// </summary>
        private readonly string ADMIN;
        public IsARestaurant(Selise.Ecap.Infrastructure.ISecurityContextProvider siteToken)
        {
            ADMIN = "admin";
            _siteToken = siteToken;

            // GetType() is compared for equality, so the rules fire only when the runtime type is
            // exactly Restaurant. A type derived from Restaurant, or any other entity, passes with
            // no failures.
            When(model => model.GetType() == typeof(Restaurant), () =>
             {
                 string message = "Please_login_first.";
                 RuleFor(model => (Restaurant)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(isLoggedInUser).WithMessage(message);

                 // This is a separate rule from the login check, so StopOnFirstFailure does not
                 // suppress it. An anonymous caller receives both messages.
                 string message1 = "You_are_not_a_authenticate_user.";
                 RuleFor(model => (Restaurant)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(isAdminUser).WithMessage(message1);
             });
        }
        /// <summary>
        /// A null or empty Email fails. Otherwise at most 50 characters pass: a 50-character
        /// address passes and a 51-character one fails.
        /// </summary>
        private bool isValidTextLength50(Restaurant restaurant)
        {
            if (string.IsNullOrEmpty(restaurant.ContactInformation.Email))
                return false;
            else
            {
                if (restaurant.ContactInformation.Email.Length <= 50)
                    return true;
                else
                    return false;
            }
        }
        private bool isValidNumberOfDigit(Restaurant restaurant)
        {
            if (restaurant.Information.MinimumPrice >= 0 && restaurant.Information.MinimumPrice <= 9999999999)
                return true;
            if (restaurant.Information.MaximumPrice >= 0 && restaurant.Information.MaximumPrice <= 9999999999)
                return true;
            else
                return false;
        }
        private bool isValidTextLength200(Restaurant restaurant)
        {
            if (string.IsNullOrEmpty(restaurant.Location.Address))
                return false;
            if (string.IsNullOrEmpty(restaurant.ContactInformation.Website))
                return false;
            else
            {
                if (restaurant.Location.Address.Length <= 200)
                    return true;
                if (restaurant.ContactInformation.Website.Length <= 200)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// A null or empty Description fails, so the description is treated as required. At most
        /// 1000 characters are allowed.
        /// </summary>
        private bool isValidMaxTextLength1000(Restaurant restaurant)
        {
            if (string.IsNullOrEmpty(restaurant.BasicInformation.Description))
                return false;
            else
            {
                if (restaurant.BasicInformation.Description.Length <= 1000)
                    return true;
                else
                    return false;
            }
        }
        private bool isValidTextLength40(Restaurant restaurant)
        {
            if (string.IsNullOrEmpty(restaurant.BasicInformation.Name))
                return false;
            if (string.IsNullOrEmpty(restaurant.BasicInformation.Type))
                return false;
            else
            {
                if (restaurant.BasicInformation.Name.Length <= 40)
                    return true;
                if (restaurant.BasicInformation.Type.Length <= 40)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Returns true only when Roles contains the "admin" value held in ADMIN.
        /// </summary>
        private bool isAdminUser(Restaurant arg)
        {
            var CurrentSiteToken = _siteToken.GetSecurityContext();
            if (CurrentSiteToken.Roles.Contains(ADMIN))
                return true;
            else
                return false;
        }
        /// <summary>
        /// A UserId of null counts as not signed in.
        /// </summary>
        private bool isLoggedInUser(Restaurant arg)
        {
            var sessionDb = _siteToken.GetSecurityContext();
            return sessionDb.UserId != null;
        }

        /// <summary>
        /// The parameter is EntityBase, so any entity can be passed in. Non-Restaurant types skip
        /// the When block and come back valid.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Selise.Ecap.GraphQL.Entity.EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
