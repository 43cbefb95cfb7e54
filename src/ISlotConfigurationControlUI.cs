namespace Agilent.BELDEREX.Profile
{
}
