/*
 * Pulses this object's Image by fading and scaling it together whenever the timer passes
 * _intervalTime.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
/// <summary>
/// 方块改变透明度和大小
/// </summary>
public class EffectImageChangeScaleAndAlpha : MonoBehaviour {
    private float _timer;//计时器
    public float _intervalTime;//间隔时间
	void Start () {
		// Starting at 6 fires the first pulse at once when _intervalTime is 6 or less.
		this._timer = 6.0f;
    }
    private void Update()
    {
        this._timer += Time.deltaTime;
        if(this._timer >= _intervalTime )
        {
            this._timer = 0.0f;
            this.gameObject.GetComponent<Image>().DOFade(1.0f,1.0f).SetLoops(2, LoopType.Yoyo);
            this.gameObject.transform.DOScale(0.5f, 1.0f).SetLoops(2, LoopType.Yoyo);
        }
     }
}
