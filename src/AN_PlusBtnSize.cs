/// <summary>
/// Four plus button sizes, numbered 0 to 3 in declared order.
/// </summary>
public enum AN_PlusBtnSize {
	SIZE_SMALL,
	SIZE_MEDIUM,
	SIZE_TALL,
	SIZE_STANDARD
}
