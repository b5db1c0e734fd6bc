/*
 * Business-layer pass-through for categories. Each method builds a fresh PP.DAL.CategoryManager
 * and forwards its arguments and result unchanged, so nothing is kept between calls. The only
 * logic is the two-string Save overload, which picks between adding a category and renaming one.
 */
using PP.Model;
using System.Collections.Generic;

namespace PP.BLL
{
    public class CategoryManager
    {
        public List<string> GetCategories(string keywordId)
        {
            return new PP.DAL.CategoryManager().GetCategories(keywordId);
        }
        public List<string> GetAllCategories()
        {
            return new PP.DAL.CategoryManager().GetAllCategories();
        }
        public void Save(string currentKeyWordID, List<string> selectedCategories)
        {
            new PP.DAL.CategoryManager().Save(currentKeyWordID, selectedCategories);
        }
        public List<CategoryInfo> LoadGraph()
        {
            return new PP.DAL.CategoryManager().LoadGraph();
        }
        public void Update(string oldName, string newName)
        {
            new PP.DAL.CategoryManager().Update(oldName, newName);
        }
        public void Add(string name)
        {
            new PP.DAL.CategoryManager().Add(name);
        }
        /// <summary>
        /// A null or empty oldName means a new category, so only newName is added; otherwise
        /// oldName is renamed to newName. Example: Save("", "Food") calls Add("Food").
        /// </summary>
        public void Save(string oldName, string newName)
        {
            if (string.IsNullOrEmpty(oldName))
            {
                Add(newName);
            }
            else
                Update(oldName, newName);
        }
    }
}
