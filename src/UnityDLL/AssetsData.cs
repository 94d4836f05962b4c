using System;
using UnityEngine;

/// <summary>
/// 资源文件
/// 
/// 用来获取相关需要的文件
/// </summary>
[Serializable]
public class AssetsData
{
    public string name;
    public Sprite sprite;
}
