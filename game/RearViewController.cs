using UnityEngine;

/// <summary>
/// Makes a mirror camera show a mirror image: its projection is flipped left to right, and back
/// faces are reverted while it draws so the flipped faces still show.
/// </summary>
[System.Serializable]
public class RearViewController : MonoBehaviour
{
	public virtual void OnPreCull ()
	{
		camera.ResetWorldToCameraMatrix();
		camera.ResetProjectionMatrix();
		camera.projectionMatrix = camera.projectionMatrix * Matrix4x4.Scale(new Vector3(-1, 1, 1));
	}
	
	public virtual void OnPreRender ()
	{
		GL.SetRevertBackfacing(true);
	}
	
	public virtual void OnPostRender ()
	{
		GL.SetRevertBackfacing(false);
	}
}
