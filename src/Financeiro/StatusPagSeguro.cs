/*
 * PagSeguro transaction statuses numbered 1 to 8. C# allows the trailing comma after Undefined.
 */
namespace Data.Entities.Financeiro
{
    public enum StatusPagSeguro
    {

        WaitingPayment = 1,
        UnderAnalysis = 2,
        Paid = 3,
        Available = 4,
        Indispute = 5,
        Returned = 6,
        Canceled = 7,
        Undefined = 8,
      
    }
}
