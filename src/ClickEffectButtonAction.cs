/*
 * Plays a press animation on a button. After Resize shrinks the tracked size and isClicked is set,
 * Update grows the local x and y scale back toward the size captured at start. It then passes the
 * button's name to the button events object on Main.
 */
using UnityEngine;

public class ClickEffectButtonAction : MonoBehaviour
{
    public float mScaleSpeed = 7.0f;

    float mNewX;
    float mNewY;
    float mMaxX;
    float mMaxY;
    float mMin;

    public bool isClicked = false;

    Main main;

    void Start()
    {
        InitScene();
    }

    void InitScene()
    {
        mMaxX = transform.localScale.x;
        mMaxY = transform.localScale.y;
        mNewX = mMaxX;
        mNewY = mMaxY;

        main = GameObject.Find(MainPrefs.MAIN_CAMERA).GetComponent<Main>();
    }

    void Update()
    {
        if (isClicked)
        {
            mNewX += Time.deltaTime * mScaleSpeed;
            mNewY += Time.deltaTime * mScaleSpeed;

            if (mNewX > mMaxX)
            {
                mNewX = mMaxX;
            }

            if (mNewY > mMaxY)
            {
                mNewY = mMaxY;
            }

            // Exact float equality works here because the clamps above assign the maxima directly.
            if (mNewX == mMaxX && mNewY == mMaxY)
            {
                isClicked = false;
                main.GetButtonEvents().ButtonAction(name);
            }

            transform.localScale = new Vector3(mNewX, mNewY, transform.localScale.z);
        }
    }

    public void Resize()
    {
        mNewX = mMin;
        mNewY = mMin;
    }

}
