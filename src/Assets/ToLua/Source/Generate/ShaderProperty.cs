/*
 * Animates a material's shader time value every frame while TimeFlag is on, and writes Num to the
 * material when SetNum is called.
 */
using UnityEngine;

/// <summary>
/// 驱动材质的 shader 参数：TimeFlag 打开时，时间值从 InitTime 开始每帧加 AddTime，到 MaxTime 为止；SetNum 把数字写到材质上
/// </summary>
public class ShaderProperty : MonoBehaviour
{
    public const string TimeProperty = "_TimeValue";
    public const string NumProperty = "_Num";

    public Material material;
    public float MaxTime = 1f;
    public float AddTime = 0.02f;
    public float InitTime;
    public bool TimeFlag;
    public int Num;
    private bool running;
    private float time;

    private void Update()
    {
        if (!TimeFlag)
        {
            running = false;
            return;
        }
        // The first frame after enabling uses InitTime; later frames add AddTime and clamp. With
        // the defaults this gives 0, 0.02, 0.04 … and then holds at 1.
        time = running ? Mathf.Clamp(time + AddTime, InitTime, MaxTime) : InitTime;
        running = true;
        material.SetFloat(TimeProperty, time);
    }

    public void SetNum(int num)
    {
        Num = num;
        material.SetFloat(NumProperty, Num);
    }
}
