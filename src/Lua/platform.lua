-- 平台配置：GameApp 在 Main.lua 之前加载

-- 预加载的资源包（键同 files.txt 里 source/ 下的包，比较时不分大小写）
preload_list = {
    -- 新手引导的捕鱼场景：GameApp.DoLoadNewbieGuideFishingSceneAssetBundle
    newbie_guide = { "prefabs&fish", "prefabs&weapon", "atlas&fishing", "prefabs&fishing_scene" },
}
