namespace Lexic {
/// <summary>
/// Base of the name sets such as Gem; their lists are static, so it holds nothing.
/// </summary>
public class BaseNames {
}
}
