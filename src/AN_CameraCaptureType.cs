/// <summary>
/// Camera capture type
/// </summary>
public enum AN_CameraCaptureType {
	/// <summary>
	/// Thumbnail is 0 and therefore the default value; FullSizePhoto is 1.
	/// </summary>
	Thumbnail,
	FullSizePhoto
}
