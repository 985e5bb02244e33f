/*
 * Authentication types are numbered from 1, so the default value 0 matches no member.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Users;

public enum AuthenticationTypes
{
    Pin = 1,
    Rfid = 2,
    Magstripe = 3
}
