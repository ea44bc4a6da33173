// Stand-in for the joystick package's controller base: touch1 is true while the joystick is held.
public class CNAbstractController
{
    public static bool touch1;
}
