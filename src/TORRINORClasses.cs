namespace VelleTix
{
}
