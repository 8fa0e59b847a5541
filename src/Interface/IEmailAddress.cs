/*
 * An email address paired with the name shown alongside it.
 */
namespace RabbitMailHelper.Interface
{
    public interface IEmailAddress
    {
        string DisplayName { get; set; }
        string Address { get; set; }
    }
}
