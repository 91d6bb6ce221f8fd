// Stand-in for Telerik.Web.Mvc (Telerik Extensions for ASP.NET MVC), which no registry here serves.
// Only what the project calls: [GridAction] answers a grid's ajax request with one page of a grid
// model's rows as JSON, {"data":[...],"total":N}, paged by the posted form values page and size.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace Telerik.Web.Mvc
{
    public class GridActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            var view = filterContext.Result as ViewResultBase;
            var model = view == null ? null : view.ViewData.Model as GridModel;
            if (model == null) return;

            var form = filterContext.HttpContext.Request.Form;
            var rows = model.Data.AsQueryable().Cast<object>();
            int total = rows.Count();
            if (form["size"] != null)
            {
                int size = int.Parse(form["size"]);
                int page = form["page"] == null ? 1 : int.Parse(form["page"]);
                rows = rows.Skip((page - 1) * size).Take(size);
            }
            filterContext.Result = new JsonResult { Data = new { data = rows.ToList(), total } };
        }
    }

    public class GridModel
    {
        public GridModel(IEnumerable data)
        {
            Data = data;
        }

        public IEnumerable Data { get; set; }
    }

    public class GridModel<T> : GridModel
    {
        public GridModel() : base(null) { }

        public new IEnumerable<T> Data
        {
            get { return (IEnumerable<T>)base.Data; }
            set { base.Data = value; }
        }
    }
}
