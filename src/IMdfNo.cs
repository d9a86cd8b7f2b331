namespace GridCtrlDev
{
    /// <summary>
    /// 可修改编号(数量)的控件; IMdfNoExtend 的扩展方法挂在它上面
    /// </summary>
    public interface IMdfNo
    {
    }
}
