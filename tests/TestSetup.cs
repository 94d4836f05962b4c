using Xunit;

// 引擎替身是进程内的单例世界：测试逐个运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]
