
/*
 * Phone number kinds, numbered one to four; zero names no member.
 */
namespace ZENLARIX.Models;

public enum PhoneType : int
{
    Business = 1,
    Cell = 2,
    Home = 3,
    Fax = 4
}
