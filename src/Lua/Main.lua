-- Lua 入口：GameApp 加载本文件后调用 Main，之后网络消息、焦点和退出都交到这里

function Main()
    print("Main: Lua 开始运行")
    UnityDLL.GameLogic.BYComponent.UILoading.Hide()
end

-- C# 没有处理的网络消息：脚本消息 3,1 的正文是一个字符串，记下它；别的只记下消息号和正文长度，不认识的正文 ar 不读
function OnNetMessage(firstID, secondID, ar)
    if firstID == 3 and secondID == 1 then
        print("OnNetMessage", firstID, secondID, ar:Handle(''))
    else
        print("OnNetMessage", firstID, secondID, ar.Size)
    end
end

function OnApplicationFocus(focus)
    print("OnApplicationFocus", focus)
end

-- Launcher 拦下退出交给这里；Lua 没有要收尾的，放行退出
function OnApplicationQuit()
    print("OnApplicationQuit")
    UnityDLL.GameLogic.Common.ByUtil.ApplicatoinQuit()
end
