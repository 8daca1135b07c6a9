/// <summary>
/// @brief the currencies
/// </summary>
public enum eBUY_CAT
{
	peach,
	gold,
}
