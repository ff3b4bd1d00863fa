// 授权文件和注册表是全局状态：测试依次运行
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
