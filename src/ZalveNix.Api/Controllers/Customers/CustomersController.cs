/*
 * Two endpoints pass straight through to the customer service, and neither requires authorization.
 * POST registers a customer and turns a returned error string into a 400. GET returns the lite
 * customer list.
 */
using Castle.Core.Internal;
using Microsoft.AspNetCore.Mvc;
using ZalveNix.Service.CustomersService;
using ZalveNix.Service.CustomersService.CustomersDto;

namespace ElsaVia.Api.Controllers.Customers
{
    [Route("api/[controller]")]
    [ApiController]
    public class CustomersController : ControllerBase
    {
        private readonly ICustomerService _customerService;

        public CustomersController(ICustomerService customerService)
        {
            _customerService = customerService;
        }

        [HttpPost]
        public async Task<IActionResult> Register(CustomerDto dto,CancellationToken ct)
        {
           var error= await _customerService.RegisterAsync(dto, ct);
            // The service signals success with a null or empty string; any other text becomes the
            // body of the 400 response.
            if (error.IsNullOrEmpty())
                return Ok();
            return BadRequest(error);
        }
        [HttpGet]
        public async Task<IActionResult> GetLite(CancellationToken ct = default)
        {
            var result= await _customerService.GetLite(ct);
            return Ok(result);  
        }
    }
}
