using UnityEngine;

public class CameraShake : MonoBehaviour
{
	
	public Transform camTransform;
	
	// How long the object should shake for.
	public float shakeDuration;
	
	// Amplitude of the shake. A larger value shakes the camera harder.
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1.0f;
	
	/// <summary>
	/// Captured on enable so the shake always settles back to this local offset rather than
	/// drifting.
	/// </summary>
	Vector3 originalPos;

	void Awake()
	{
		if (camTransform == null)
		{
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}
	}
	
	void OnEnable()
	{
		originalPos = camTransform.localPosition;
	}

	void Update()
	{
	
		if (shakeDuration > 0)
		{
			// Random offset up to shakeAmount units in any direction from the rest position.
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
			
			//Will reduce camera shake gradually
			shakeDuration -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			// Clamped so a negative leftover never restarts the shake; setting shakeDuration above
			// zero does.
			shakeDuration = 0f;
			camTransform.localPosition = originalPos;
		}
	}
}
