/*
 * Identity-level user record holding a name, an email, a creation time and a list of linked
 * provider logins. Every value comes through the constructor, and private setters stop later
 * changes from outside.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Users
{
    public class IdentityUserModel
    {
        public IdentityUserModel(Guid identityUserId, DateTime created, string firstName, string lastName, string email, List<IdentityUserAuthenticationModal> authentications)
        {
            IdentityUserId = identityUserId;
            Created = created;
            FirstName = firstName;
            LastName = lastName;
            Email = email;
            // The list reference is stored as passed, not copied. Later changes the caller makes
            // to that list show through Authentications, and a null argument stays null.
            Authentications = authentications;
        }

        public Guid IdentityUserId { get; private set; }
        public DateTime Created { get; private set; }
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public string Email { get; private set; }
        public List<IdentityUserAuthenticationModal> Authentications { get; private set; }
    }
}
