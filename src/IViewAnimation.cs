/// <summary>
/// A screen's move-in/move-out tween, as ViewController and GameUIView see it.
/// </summary>
public interface IViewAnimation
{
    event DelegateConstant.OnStartHandler OnStartHandler;
    event DelegateConstant.OnCompleteHandler OnCompleteHandler;

    IViewAnimation MoveIn();

    IViewAnimation MoveOut();
}
