/*
 * Holds an email address and its display name; the one-argument constructor uses the address
 * itself as the display name.
 */
using RabbitMailHelper.Interface;

namespace RabbitMailHelper.Model
{
    public class EmailAddress : IEmailAddress
    {
        public string DisplayName { get; set; }
        public string Address { get; set; }
        public EmailAddress(string address, string displayName)
        {
            DisplayName = displayName;
            Address = address;
        }

        public EmailAddress(string address) : this(address, address) { }

    }
}
