/*
 * Customer data without an id, used both to register a customer and to list customers.
 */
namespace ZalveNix.Service.CustomersService.CustomersDto
{
    public class CustomerDto
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
    }
}
