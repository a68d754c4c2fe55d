using UnityEngine;
using System.Collections;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 메인과 배틀에 CameraObj 에 존재하며 카메라 줌, 데미지 포커스 같은 인게임 카메라에 관련된 기능을 제어 합니다.
/// </summary>
public class Camera_Cntr : MonoBehaviour {

	/// <summary>
	/// Captured in Awake before any tween moves the camera; every zoom returns here, so moving the
	/// camera later does not change the return point.
	/// </summary>
	[HideInInspector]public Vector3 Camera_Origin_Position = new Vector3();
	[HideInInspector]public float Camera_Origin_Size = 0.0f;
	
	private void Awake ()
	{
		// 카메라 처음 위치와 카메라 처음 크기를 저장 합니다. 차후 카메라가 위치와 크기를 변경시킬때마다, 본래의 위치로 잡기위한 것.
		Camera_Origin_Position = transform.position; 

		switch(Application.loadedLevelName)
		{
		case "Main":
			Camera_Origin_Size = GetComponent<Camera>().orthographicSize;  // 카메라 처음 크기.
			GetComponent<Camera>().orthographicSize = Camera_Origin_Size;  // 카메라 처음 크기.
			break;
		case "Battle":
			// The saved "ZoomVolume" is added to the scene's base size, so base 5 plus a saved 1.5
			// gives 6.5 as the size every battle zoom returns to.
			Camera_Origin_Size = GetComponent<Camera>().orthographicSize + ObscuredPrefs.GetFloat ("ZoomVolume");  // 카메라 처음 크기.
			GetComponent<Camera>().orthographicSize = Camera_Origin_Size;
			break;
		}
	}
	public void ShortZoom(Hashtable HT)
	{
	}
	public void ShortZoom_Support(Hashtable HT)
	{
		// Both sequence ids are checked because either can outlive the other; a second request
		// while either runs is dropped, not queued.
		if( DOTween.IsTweening("Zoom1") || DOTween.IsTweening("Zoom2") ) // 진행하고 있는 다른 줌이 있을 경우.
			return;

		// Kills only tweens whose target is this component; tweens created on transform or Camera
		// are not targeted by this call.
		DOTween.Kill(this); // 카메라 동작을 중지, 헌재 진행하고 있는 줌 취소.

		Sequence M_Seq = DOTween.Sequence();  // 이동 동작을 수행.
		M_Seq.id = "Zoom1";
		M_Seq.Append(transform.DOMove((Vector3)HT["Position"], (float)HT["InTime"]).SetEase(Ease.InExpo)); // 1-1. 이동.
		M_Seq.Append(GetComponent<Camera>().DOShakePosition(0.1f, 0.3f, 1, 0.1f));  // 1-2. 흔들림 동작.
		M_Seq.Append(transform.DOMove(Camera_Origin_Position, (float)HT["OutTime"]).SetEase(Ease.InExpo)); // 1-3. 원위치 복귀
		
		Sequence O_Seq = DOTween.Sequence();  // 확대 동작을 수행.
		O_Seq.id = "Zoom2";
		O_Seq.Append(GetComponent<Camera>().DOOrthoSize((float)HT["InSize"], (float)HT["InTime"]).SetEase(Ease.InExpo));  // 2-1. 확대 동작
		O_Seq.Append(GetComponent<Camera>().DOOrthoSize(Camera_Origin_Size, (float)HT["OutTime"]).SetEase(Ease.InExpo));  // 2-2. 원래 사이즈 돌아옴.
		
		// 모션 진행.
		M_Seq.Play();
		O_Seq.Play();
		// Only the move sequence has a completion callback, so time scale is restored when the
		// move finishes, regardless of the size sequence.
		M_Seq.OnComplete(CallbackShortZoom); // 완료 소환
	}
	public void ShortZoom_Buff(Hashtable HT) // 인자값: 이동 위치. 이동시간. 복귀시간. 줌 사이즈.
	{
		if( DOTween.IsTweening("Zoom1") || DOTween.IsTweening("Zoom2") ) // 진행하고 있는 다른 줌이 있을 경우.
			return;

		// Slow motion is set before the tweens start; CallbackShortZoom is the only place shown
		// that restores it to 1, so killing Zoom1 early can leave the game at half speed.
		Time.timeScale = 0.5f;
		DOTween.Kill(this);

		Sequence M_Seq = DOTween.Sequence();
		M_Seq.id = "Zoom1";
		M_Seq.Append(transform.DOMove((Vector3)HT["Position"], (float)HT["InTime"]).SetEase(Ease.OutExpo)); // 1-1. 이동.
		M_Seq.Append(transform.DOMove(Camera_Origin_Position, (float)HT["OutTime"]).SetEase(Ease.InExpo)); // 1-3. 원위치 복귀

		Sequence O_Seq = DOTween.Sequence();
		O_Seq.id = "Zoom2";
		O_Seq.Append(GetComponent<Camera>().DOOrthoSize((float)HT["InSize"], (float)HT["InTime"]).SetEase(Ease.OutExpo));  // 2-1. 확대 동작
		O_Seq.Append(GetComponent<Camera>().DOOrthoSize(Camera_Origin_Size, (float)HT["OutTime"]).SetEase(Ease.InExpo));  // 2-2. 원래 사이즈 돌아옴.

		// 모션 진행.
		M_Seq.Play();
		O_Seq.Play();
		M_Seq.OnComplete(CallbackShortZoom); // 완료 소환
	}
	public void CallbackShortZoom()
	{
		Time.timeScale = 1.0f;
	}
	public void LongZoom(Hashtable HT)
	{
		if( DOTween.IsTweening("Zoom1") || DOTween.IsTweening("Zoom2") ) // 진행하고 있는 다른 줌이 있을 경우.
			return;
		
		DOTween.Kill(this);
		
		Sequence M_Seq = DOTween.Sequence();
		M_Seq.id = "Zoom1";
		// This OnComplete is set on the whole sequence, so the background swaps after the return
		// move ends, not when the camera reaches the target.
		M_Seq.Append(transform.DOMove((Vector3)HT["Position"], (float)HT["InTime"]).SetEase(Ease.InExpo)).OnComplete(ChangeBG); // 이동.

		M_Seq.Append(transform.DOMove(Camera_Origin_Position, (float)HT["OutTime"]).SetEase(Ease.InExpo)); // 원위치 복귀
		
		Sequence O_Seq = DOTween.Sequence();
		O_Seq.id = "Zoom2";
		O_Seq.Append(GetComponent<Camera>().DOOrthoSize((float)HT["InSize"], (float)HT["InTime"]).SetEase(Ease.InExpo));  // 확대 동작
		O_Seq.Append(GetComponent<Camera>().DOOrthoSize(Camera_Origin_Size, (float)HT["OutTime"]).SetEase(Ease.InExpo));  // 원래 사이즈 돌아옴.

		// 모션 진행.
		M_Seq.Play();
		O_Seq.Play();
	}
	public void LongOnlyZoom(Hashtable HT)
	{
		if( DOTween.IsTweening("Zoom1") || DOTween.IsTweening("Zoom2") ) // 진행하고 있는 다른 줌이 있을 경우.
			return;
		
		DOTween.Kill(this);
		
		Sequence M_Seq = DOTween.Sequence();
		M_Seq.id = "Zoom1";
		// With a single step, the background swaps on arrival, and the camera stays zoomed with no
		// return step.
		M_Seq.Append(transform.DOMove((Vector3)HT["Position"], (float)HT["InTime"]).SetEase(Ease.InExpo)).OnComplete(ChangeBG); // 이동.
		
		Sequence O_Seq = DOTween.Sequence();
		O_Seq.id = "Zoom2";
		O_Seq.Append(GetComponent<Camera>().DOOrthoSize((float)HT["InSize"], (float)HT["InTime"]).SetEase(Ease.InExpo));  // 확대 동작
		
		// 모션 진행.
		M_Seq.Play();
		O_Seq.Play();
	}
	public void ChangeBG()
	{
		GameObject BGObj = GameObject.Find("BG");
		if(BGObj == null) return;
		
		SpriteRenderer SR = BGObj.GetComponent<SpriteRenderer>();
		if(SR == null) return;
		
		// Any missing object, renderer or sprite makes the swap a silent no-op.
		Sprite WallSprite = Resources.Load<Sprite>("Sprite/Wall");
		if(WallSprite==null)return;
		
		SR.sprite = WallSprite;
	}

	/// <summary>
	/// 카메라 이동.
	/// </summary>
	public void LobbyCameraMoveSet(string Type)
	{
		if(Type.Equals("Center"))
		{ 
			transform.DOMoveX(0.0f, 0.1f);  // Center 로 향해.
		}
		else if(Type.Equals("Left"))
		{
			// Each press moves one unit, limited to about -10..10 local x; the check uses the
			// position before the 0.1s tween, so rapid presses can overshoot by one step.
			if(transform.localPosition.x > -10.0f)
			transform.DOLocalMoveX(transform.localPosition.x -1.0f , 0.1f);
		}
		else if(Type.Equals("Right"))
		{ 
			if(transform.localPosition.x < 10.0f)
			transform.DOLocalMoveX(transform.localPosition.x +1.0f , 0.1f);
		}
	}
	
}
