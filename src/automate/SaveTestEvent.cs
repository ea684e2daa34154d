/*
 * Declares SaveTestEvent, an empty class with no fields or methods.
 */
namespace automate
{
    public class SaveTestEvent
    {
    }
}
