/*
 * Shows one star as a grey and lit image pair, switched instantly or with a DOTween punch when it
 * is lit.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class StarObjectBehaviour : MonoBehaviour {
    private Image _greyStar;
    private Image _star;

    private void Awake() {
        _greyStar = transform.Find("GreyStar").GetComponent<Image>();
        _star = transform.Find("Star").GetComponent<Image>();
    }

    public void Init(bool on) {
        Turn(on, false);
    }

    public void Turn(bool on, bool willAnim = false) {
        if (_star == null) {
            Awake();
        }
        if (!willAnim) {
            _star.gameObject.SetActive(on);
            _greyStar.gameObject.SetActive(!on);
        } else {
            // When animating, the grey star stays visible under the lit one. The punch adds up to
            // 1.4 to the scale over 0.6 s, with 5 vibrations and 0.5 elasticity.
            _greyStar.gameObject.SetActive(true);
            _star.gameObject.SetActive(on);
            if (on) {
                var seq = DOTween.Sequence();
                seq.Append(_star.transform.DOPunchScale(new Vector3(1.4f, 1.4f, 1.4f), 0.6f, 5, 0.5f));
            }
        }
        

    }

    
}
