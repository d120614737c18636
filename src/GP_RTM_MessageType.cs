/// <summary>
/// Message delivery kinds: reliable 0, unreliable 1.
/// </summary>
public enum GP_RTM_MessageType {
	Reliable = 0,
	Unreliable = 1
}
