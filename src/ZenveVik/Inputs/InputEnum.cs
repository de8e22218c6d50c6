/*
 * Raw input identifiers covering mouse position axes, button and key states, update phases, and
 * digit keys on the number row and keypad. Values are implicit, so inserting a member shifts every
 * later one.
 */
namespace ZenveVik.Inputs
{
    public static class InputEnum
    {
        public enum RAW
        {
            MOUSE_POSITION_X,
            MOUSE_POSITION_Y,
            /// <summary>
            /// Each mouse button has three members in the order down, plain name, up.
            /// </summary>
            LEFT_CLICK_DOWN,
            LEFT_CLICK,
            LEFT_CLICK_UP,
            RIGHT_CLICK_DOWN,
            RIGHT_CLICK,
            RIGHT_CLICK_UP,
            MIDDLE_CLICK_DOWN,
            MIDDLE_CLICK,
            MIDDLE_CLICK_UP,
            KEY_UP,
            KEY_DOWN,
            KEY_RIGHT,
            KEY_LEFT,
            SCROLL,
            /// <summary>
            /// Letter keys appear twice: plain names first, then _DOWN variants in the same A, Q,
            /// Z, E, R, S, D, W order.
            /// </summary>
            KEY_A,
            KEY_Q,
            KEY_Z,
            KEY_E,
            KEY_R,
            KEY_S,
            KEY_D,
            KEY_W,
            KEY_A_DOWN,
            KEY_Q_DOWN,
            KEY_Z_DOWN,
            KEY_E_DOWN,
            KEY_R_DOWN,
            KEY_S_DOWN,
            KEY_D_DOWN,
            KEY_W_DOWN,
            KEY_SPACE_DOWN,
            KEY_SPACE_UP,
            KEY_ESCAPE_DOWN,
            KEY_ESCAPE_UP,
            KEY_SHIFT_DOWN,
            KEY_SHIFT,
            KEY_SHIFT_UP,
            KEY_TAB_DOWN,
            KEY_BACKSPACE_DOWN,
            KEY_KEYPAD_MINUS,
            KEY_KEYPAD_PLUS,
            /// <summary>
            /// These three name update phases rather than keys, placed among the key entries.
            /// </summary>
            BEFORE_UPDATE,
            UPDATE,
            AFTER_UPDATE,
            /// <summary>
            /// Digit members are consecutive, so ALPHA0_DOWN + n gives digit n: ALPHA0_DOWN + 3 is
            /// ALPHA3_DOWN, and KEYPAD0_DOWN + 3 is KEYPAD3_DOWN.
            /// </summary>
            ALPHA0_DOWN,
            ALPHA1_DOWN,
            ALPHA2_DOWN,
            ALPHA3_DOWN,
            ALPHA4_DOWN,
            ALPHA5_DOWN,
            ALPHA6_DOWN,
            ALPHA7_DOWN,
            ALPHA8_DOWN,
            ALPHA9_DOWN,
            KEYPAD0_DOWN,
            KEYPAD1_DOWN,
            KEYPAD2_DOWN,
            KEYPAD3_DOWN,
            KEYPAD4_DOWN,
            KEYPAD5_DOWN,
            KEYPAD6_DOWN,
            KEYPAD7_DOWN,
            KEYPAD8_DOWN,
            KEYPAD9_DOWN
        }
    }
}
