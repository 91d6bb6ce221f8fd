/*
 * Serves pages built from one shared repository of file entries, supplied by the caller or created
 * by the parameterless constructor. Index renders every file. The two grid actions wrap the same
 * list in grid models for asynchronous grid requests. _DisplayCheckedFiles renders a partial view
 * of only the files whose IDs were posted.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Telerik.Web.Mvc;
using TelerikMvcDemo.Models;

namespace TelerikMvcDemo.Controllers
{
    public class MyFileController : Controller
    {
        private IMyFileRepository _repository;

        public MyFileController(IMyFileRepository repository)
        {
            _repository = repository;

        }

        public MyFileController() : this(new MyFileRepository()) { }

        public ViewResult Index()
        {


            return View(_repository.MyFiles);
        }

        [GridAction]
        public ActionResult _CheckBoxesAjax()
        {
            GridModel model = new GridModel(_repository.MyFiles);

            return View(model);
        }

        [GridAction]
        public ActionResult _Paging()
        {
            GridModel<MyFile> model = new GridModel<MyFile>
            {
                Data = _repository.MyFiles
            };

            return View(model);
        }

        public ActionResult _DisplayCheckedFiles(string[] checkedFiles)
        {
            // A missing checkedFiles value becomes an empty selection, so the query returns no
            // files instead of throwing.
            checkedFiles = checkedFiles ?? new string[] {};

            // IDs are compared as strings, so a posted value matches only in the default
            // lowercase, hyphenated Guid format.
            return PartialView("CheckedFiles",
                               _repository.MyFiles.Where(f => checkedFiles.Contains(f.FileID.ToString())));
        }

    }



}
