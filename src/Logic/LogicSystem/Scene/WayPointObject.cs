/*
 * Moves a fish along a path from PathManager at the fixed height depth, one segment at a time.
 * Each segment is crossed in distance/moveSpeed seconds while the body turns toward the segment's
 * direction, and CalcPos sets up the next segment when that time runs out. The model's scale
 * follows scaleCurve over the fraction of pathLength covered so far. A click switches state to 加速,
 * which raises moveSpeed for accelTime seconds; 减速 then lowers it back to the speed captured in
 * Start.
 */
using UnityEngine;
using UnityDLL.GameLogic.Common;

public class WayPointObject : MonoBehaviour
{
    private enum State
    {
        匀速 = 1,
        加速,
        减速,
    }

    public int pathId;
    public float moveSpeed = 1;
    public float rotateSpeed = 50;
    public bool loop = true;
    public float scale = 1;
    public float depth = 5;
    public float mass = 4;
    public float force = 0.5f;
    public float accelTime = 0.8f;
    public AnimationCurve scaleCurve;
    float accel;
    float accelTimer = 0;
    float orgSpeed;

    Vector3[] wayPoints;
    int index;
    float timer;
    float moveTime;
    float rotateTime;
    Transform trans;
    Transform modelTrans;
    Vector3 dir;
    Vector3 curPos, nextPos;
    Vector3 tempPos;
    Vector3 orgScale;
    Quaternion curRot, targetRot;
    float pathLength, movedLength;
    State state = State.匀速;

    void Start()
    {
        trans = transform;
        modelTrans = trans.FindChild("model");
        // Zero is treated as unset here, so the declared defaults are restored.
        if (scale == 0) scale = 1;
        if (depth == 0) depth = 5;
        modelTrans.localScale *= scale;
        orgScale = modelTrans.localScale;

        wayPoints = PathManager.instance.GetWayPoint(pathId);
        pathLength = PathManager.instance.GetPathLength(pathId);
        if (wayPoints == null)
        {
            Destroy(gameObject);
            return;
        }
        CalcPos();

        trans.rotation = Quaternion.LookRotation(dir);

        // accel is applied once per frame, not per second: with force 0.5 and mass 4, speed
        // changes by 0.125 each frame.
        accel = force / mass;
        orgSpeed = moveSpeed;
    }

    void CalcPos()
    {
        // At the last waypoint a looping fish restarts from the first point with its original
        // speed and scale progress; any other fish is destroyed.
        if (index + 1 >= wayPoints.Length)
        {
            if (loop)
            {
                index = 0;
                moveSpeed = orgSpeed;
                movedLength = 0;
                state = State.匀速;
            }
            else
            {
                Destroy(gameObject);
                return;
            }
        }
        curPos = wayPoints[index++];
        curPos.y = depth;
        nextPos = wayPoints[index];
        nextPos.y = depth;
        dir = nextPos - curPos;
        // Speed is read only here, so a change during a segment takes effect from the next one.
        // For example, 10 units at speed 2 take 5 s.
        moveTime = Vector3.Distance(curPos, nextPos) / moveSpeed;
        timer = 0;
        trans.position = curPos;
        curRot = trans.rotation;
        targetRot = Quaternion.LookRotation(dir);
        rotateTime = Quaternion.Angle(curRot, targetRot) / rotateSpeed;

        // Heading toward negative x mirrors the whole object on x.
        if (dir.x >= 0)
        {
            trans.localScale = Vector3.one;
        }
        else
        {
            trans.localScale = new Vector3(-1, 1, 1);
        }
    }

    void Update()
    {
        if (state == State.加速)
        {
            moveSpeed += accel;
            accelTimer += Time.deltaTime;
            if (accelTimer >= accelTime)
            {
                state = State.减速;
            }
        }
        else if (state == State.减速)
        {
            moveSpeed -= accel;
            if (moveSpeed <= orgSpeed)
            {
                moveSpeed = orgSpeed;
                state = State.匀速;
            }
        }

        timer += Time.deltaTime;
        if (timer >= moveTime)
        {
            timer = 0;
            CalcPos();
        }
        else
        {
            tempPos = trans.position;
            // Position is recomputed from the segment start each frame rather than stepped, so it
            // stays on the line to nextPos.
            trans.position = curPos + dir * (timer / moveTime);
            movedLength += Vector3.Distance(tempPos, trans.position);
            trans.rotation = Quaternion.Slerp(trans.rotation, targetRot, timer / rotateTime);
            modelTrans.localScale = orgScale * scaleCurve.Evaluate(movedLength / pathLength);
        }
    }

    void OnMouseDown()
    {
        modelTrans.GetComponent<Animator>().Play("hit");
        // Resetting accelTimer means a second click during a boost extends it by a full accelTime.
        accelTimer = 0;
        state = State.加速;
    }
}
