/*
 * A customer contact row; CustomerService refuses a second customer with the same Email.
 */
namespace ZalveNix.Domain.Customers
{
    public class Customer
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
    }
}
