using System.Collections;
using UnityEngine;
using LuaInterface;
using System.Collections.Generic;

public class HuoyueAnimation : MonoBehaviour
{
    public enum PlayProgress
    {
        Stop,
        Start,
        Runing,
        Ending,
        End,
    }
    
    public bool AutoStart;
    public Vector3 StartSpeed;
    public Vector3 StartFactor;
    public float StartTime;
    public Vector2 Limit;
    public Vector3 EndFactor;
    public float EndTime;
    public Vector3 CuRotation;
    public Vector3 EndPos;
    private LuaFunction callBack;
    public PlayProgress cuProgress = PlayProgress.Stop;
    public Transform Target;
    bool start = false;

	void Start ()
    {
        if (AutoStart)
        {
            Play(null);
        }
    }

    public void Play (LuaFunction lf) {
        if (Target == null) {
            Target = transform;
        }
        if (start == false)
        {
            if (callBack != null) {
                callBack.Dispose();
                callBack = null;
            }
            CuRotation = Target.localRotation.eulerAngles;
            callBack = lf;
            cuProgress = PlayProgress.Start;
            start = true;
            StartCoroutine(EndStart(StartTime, EndTime));
        }
    }  

    IEnumerator EndStart(float end,float end2) {
        yield return new WaitForSeconds(end);
        cuProgress = PlayProgress.Runing;

        yield return new WaitForSeconds(end2);
        cuProgress = PlayProgress.Ending;
    }

    public void Stop()
    {
        StopAllCoroutines();
        start = false;
        cuProgress = PlayProgress.Stop;
    }

    void OnDestroy()
    {
        if (callBack != null)
        {
            callBack.Dispose();
            callBack = null;
        }
    }

	// Update is called once per frame
	void Update ()
    {
	    if (start) {
            float v =Mathf.Abs( StartSpeed.z);
            switch (cuProgress)
            {
                case PlayProgress.Stop:
                    start = false;
                    break;
                case PlayProgress.Start:
                    if(v< Limit.x)
                        StartSpeed *= StartFactor.z;
                    CuRotation = CuRotation + StartSpeed * Time.deltaTime;
                    Target.localRotation = Quaternion.Euler(CuRotation);
                    break;
                case PlayProgress.Runing:
                    if (v > Limit.y)
                        StartSpeed *= EndFactor.z;
                    CuRotation = CuRotation + StartSpeed * Time.deltaTime;
                    Target.localRotation = Quaternion.Euler(CuRotation);
                    break;
                case PlayProgress.Ending:
                    if (v > Limit.y)
                        StartSpeed *= EndFactor.z;
                    CuRotation = CuRotation + StartSpeed * Time.deltaTime;
                    Target.localRotation = Quaternion.Euler(CuRotation);
                         float c1 = Mathf.Abs(CuRotation.z) + 30;
                        int c2 = (int)(c1 / 360);
                        float c3 = c1-c2 * 360;
                        if (EndPos.z < 0)
                            EndPos *= -1;
                        if (EndPos.z >= c3 - 5 && EndPos.z <= c3 + 5)
                        {
                            cuProgress = PlayProgress.End;
                        }
                   

                    break;
                case PlayProgress.End:
                    if (v > Limit.y)
                        StartSpeed *= EndFactor.z;
                    CuRotation = CuRotation + StartSpeed * Time.deltaTime;
                    float c = Mathf.Abs( CuRotation.z);
                    int index = (int)(c / 360);
                    float resu =  c - index * 360;
                    if (EndPos.z < 0)
                        EndPos *= -1;
                    Target.localRotation = Quaternion.Euler(CuRotation);
                    if ((EndPos.z >=resu && EndPos.z<=resu+10)){
                        cuProgress = PlayProgress.Stop;
                        start = false;
                        if (callBack != null) {
                            callBack.Call();
                        }
                    }

                    break;
                default:
                    break;
            }
        }
	}
}
