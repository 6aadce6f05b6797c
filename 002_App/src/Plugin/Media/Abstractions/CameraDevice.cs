/*
 * Camera choice; Rear is 0, so default(CameraDevice) is the rear camera.
 */
namespace Plugin.Media.Abstractions
{
	public enum CameraDevice : int
	{
		Rear = 0,
		Front = 1,
	}
}
