// Stand-in for Telerik Extensions for ASP.NET MVC.
using System.Collections;
using System.Linq;
using System.Web.Mvc;

namespace Telerik.Web.Mvc
{
    public class GridModel
    {
        public GridModel(IEnumerable data)
        {
            Data = data;
            Total = data.Cast<object>().Count();
        }

        public IEnumerable Data { get; set; }
        public int Total { get; set; }
    }

    public class GridActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            if (filterContext.Exception != null)
                return;
            var model = (GridModel)filterContext.Controller.ViewData.Model;
            var form = filterContext.HttpContext.Request.Form;
            int page = int.Parse(form["page"]), size = int.Parse(form["size"]);
            // This only pages the rows, using the form's page and size. Telerik's GridAction also
            // applies the grid's sorting and filtering.
            model.Data = model.Data.Cast<object>().Skip((page - 1) * size).Take(size);
            filterContext.Result = new JsonResult { Data = model };
        }
    }
}
