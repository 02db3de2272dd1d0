using UnityEngine;

public class DestroyAfterTime : MonoBehaviour {
	public bool isdestroy;
	private float time;
	public float OldTimeToLive = 2f; // thời gian tồn tại

	// thiết lập lại thời gian trước huỷ. đối số là float lớn hơn 0, tương đương với số giây
	public void SetTime(float time)
	{
		OldTimeToLive = time;
	}

	// Update is called once per frame
	void Update () {
		// The time left is reduced and tested in one step. The object is returned on the first
		// frame it reaches zero or below.
		if((OldTimeToLive -= Time.deltaTime) <= 0){
			_Destroy ();
		}
	}
	void _Destroy()
	{
		// dòng lệnh này trả đối tượng về Pool khi huỷ
		// thay vì cách hiểu thường thấy là destroy()
		this.Recycle<DestroyAfterTime>();
	}
	void OnDisable(){
		if (isdestroy == false) {
			// Pooled objects come back with 4 seconds, not the inspector default, unless isdestroy
			// is set.
			OldTimeToLive = 4f;
		}
	}
}
