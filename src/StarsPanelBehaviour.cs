/*
 * Controls three child stars to show a rating of zero to three, either set at once or revealed one
 * by one in a coroutine.
 */
using System.Collections;
using UnityEngine;

public class StarsPanelBehaviour : MonoBehaviour {
    StarObjectBehaviour _starOne;
    StarObjectBehaviour _starTwo;
    StarObjectBehaviour _starThree;
    StarObjectBehaviour[] _stars = new StarObjectBehaviour[3];

    private void Awake() {
        _starOne = transform.Find("StarObject1").GetComponent<StarObjectBehaviour>();
        _starTwo = transform.Find("StarObject2").GetComponent<StarObjectBehaviour>();
        _starThree = transform.Find("StarObject3").GetComponent<StarObjectBehaviour>();
        _stars[0] = _starOne;
        _stars[1] = _starTwo;
        _stars[2] = _starThree;
    }

    public void SetStars(int stars, bool willAnimate = false) {
        if (_starOne == null) {
            Awake();
        }
        if (!willAnimate) {
            for (int i = 0; i < 3; i++) {
                // Star i is lit when i < stars, so values above 3 light all three and 0 or less
                // light none.
                _stars[i].Turn(i < stars, false);
            }
        }
    }

    public IEnumerator animStars(int stars) {
        for (int i = 0; i < 3; i++) {
            _stars[i].Turn(false, false);
        }
        // For stars = 2, the first two punch in and the third stays grey, StarsToAnimate grows by
        // 2, and the loop takes 1.5 s.
        for (int i = 0; i < 3; i++) {
            _stars[i].Turn(i < stars, true);
            if (i < stars) {
                DataManager.StarsToAnimate++;
            }
            
            yield return new WaitForSeconds(0.5f);
        }
    }
}
