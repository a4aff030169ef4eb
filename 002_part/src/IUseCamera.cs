/// <summary>
/// The camera can be read and set through RenderCamera as well as SetCamera.
/// </summary>
public interface IUseCamera{
	
	// sets the camera with default settings.
	void SetCamera();
	// sets the camera off the cameera passed in.
	void SetCamera( UnityEngine.Camera c );
	
	// exposed camera.
	UnityEngine.Camera RenderCamera{ get; set; }
}
