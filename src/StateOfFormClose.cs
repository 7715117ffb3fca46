/*
 * Declares a serializable enum of five named close states, with None last.
 */
namespace FenbeTec
{
    using System;

    [Serializable]
    public enum StateOfFormClose
    {
        Exit,
        Cancel,
        Close,
        Hide,
        None
    }
}
