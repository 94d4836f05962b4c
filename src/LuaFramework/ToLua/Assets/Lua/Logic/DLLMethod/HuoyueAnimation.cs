/*
 * Spins a transform through a speed-up, a slow-down and a stop on a chosen z angle, then calls a
 * Lua callback. Play stores the callback, takes the current euler angles and starts a coroutine.
 * The coroutine moves cuProgress from Start to Runing after StartTime, and to Ending after a
 * further EndTime. Update reads cuProgress each frame to scale StartSpeed and add to the rotation,
 * and itself moves Ending to End and End to Stop by angle.
 */
using System.Collections;
using UnityEngine;
using LuaInterface;
using System.Collections.Generic;

public class HuoyueAnimation : MonoBehaviour
{
    /// <summary>
    /// Start, Runing and Ending are set by the EndStart timeline, End and Stop by Update once the
    /// angle matches.
    /// </summary>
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
    /// <summary>
    /// x is the speed below which Start keeps scaling StartSpeed up, and y is the speed above which
    /// later phases keep scaling it down; speed is the absolute value of StartSpeed.z.
    /// </summary>
    public Vector2 Limit;
    public Vector3 EndFactor;
    public float EndTime;
    /// <summary>
    /// The euler angles are kept unwrapped, so z also counts full turns, and they are written to
    /// Target each frame.
    /// </summary>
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
        // Calls made while a spin is running are ignored, so the earlier callback and timeline
        // stay in effect.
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

    IEnumerator EndStart(float startTime,float endTime) {
        yield return new WaitForSeconds(startTime);
        cuProgress = PlayProgress.Runing;

        yield return new WaitForSeconds(endTime);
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
            // Only the z component decides whether to scale, but the whole vector is multiplied by
            // the z factor.
            float speed =Mathf.Abs( StartSpeed.z);
            switch (cuProgress)
            {
                case PlayProgress.Stop:
                    start = false;
                    break;
                case PlayProgress.Start:
                    if(speed< Limit.x)
                        StartSpeed *= StartFactor.z;
                    CuRotation = CuRotation + StartSpeed * Time.deltaTime;
                    Target.localRotation = Quaternion.Euler(CuRotation);
                    break;
                case PlayProgress.Runing:
                    if (speed > Limit.y)
                        StartSpeed *= EndFactor.z;
                    CuRotation = CuRotation + StartSpeed * Time.deltaTime;
                    Target.localRotation = Quaternion.Euler(CuRotation);
                    break;
                case PlayProgress.Ending:
                    if (speed > Limit.y)
                        StartSpeed *= EndFactor.z;
                    CuRotation = CuRotation + StartSpeed * Time.deltaTime;
                    Target.localRotation = Quaternion.Euler(CuRotation);
                         // For example, CuRotation.z = -725 gives 755, which is 2 turns and 35
                         // degrees; with EndPos.z = 38 that falls inside 30..40, so End begins
                         // about 30 degrees before the target.
                         float endingAngle = Mathf.Abs(CuRotation.z) + 30;
                        int endingTurns = (int)(endingAngle / 360);
                        float endingAngleInTurn = endingAngle-endingTurns * 360;
                        // The target is compared as a magnitude, matching the absolute value taken
                        // of CuRotation.z.
                        if (EndPos.z < 0)
                            EndPos *= -1;
                        if (EndPos.z >= endingAngleInTurn - 5 && EndPos.z <= endingAngleInTurn + 5)
                        {
                            cuProgress = PlayProgress.End;
                        }
                   

                    break;
                case PlayProgress.End:
                    if (speed > Limit.y)
                        StartSpeed *= EndFactor.z;
                    CuRotation = CuRotation + StartSpeed * Time.deltaTime;
                    float angle = Mathf.Abs( CuRotation.z);
                    int turns = (int)(angle / 360);
                    float angleInTurn =  angle - turns * 360;
                    if (EndPos.z < 0)
                        EndPos *= -1;
                    Target.localRotation = Quaternion.Euler(CuRotation);
                    // The spin stops once the wrapped angle lies up to 10 degrees below EndPos.z;
                    // the callback runs only here, never from Stop.
                    if ((EndPos.z >=angleInTurn && EndPos.z<=angleInTurn+10)){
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
