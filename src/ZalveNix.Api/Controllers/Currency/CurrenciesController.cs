/*
 * Exposes one anonymous GET endpoint that forwards to the currency service and returns its
 * drop-down list as 200 OK; the route comes from the class name, so it is api/Currenceis.
 */
using Microsoft.AspNetCore.Mvc;
using ZalveNix.Service.CurrenciesService;

namespace ElsaVia.Api.Controllers.Currency
{
    [Route("api/[controller]")]
    [ApiController]
    public class CurrenceisController : ControllerBase
    {
        private readonly ICurrencyService _currencyService; 

        public CurrenceisController(ICurrencyService currencyService)
        {
            _currencyService = currencyService; 
        }

        [HttpGet]
        public async Task<IActionResult> GetDropDown(CancellationToken ct=default)
        {
            var result=await _currencyService.GetCurrencyDropDown(ct);
            return Ok(result);
        }
    }
}
