/*
 * Helpers shared by the services. For NamedEntity queries they provide name search, a
 * duplicate-name check and drop-down projection. They also read an upload into bytes and set the
 * main image of an image list.
 */
using Microsoft.AspNetCore.Http;
using ZalveNix.Domain.StorageFiles;

namespace ZalveNix.Service.Common
{
    public static class ServiceExtensions
    {
        public static IQueryable<T> Search<T>(this IQueryable<T> query, string name) where T : NamedEntity
            => string.IsNullOrEmpty(name) ? query : query.Where(x => x.Name.Contains(name) || x.NameInArabic.Contains(name));

        public static Task<bool> NameTakenAsync<T>(this IQueryable<T> query, string name, int id, CancellationToken ct) where T : NamedEntity
            => query.AnyAsync(x => x.Name == name && x.Id != id, ct);

        public static Task<List<DropDownDto>> ToDropDownAsync<T>(this IQueryable<T> query, CancellationToken ct) where T : NamedEntity
            => query.Select(x => new DropDownDto { Id = x.Id, Name = x.Name }).ToListAsync(ct);

        public static async Task<byte[]> ReadBytesAsync(this IFormFile file, CancellationToken ct)
        {
            // Buffers the whole upload in memory before returning its bytes.
            using var stream = new MemoryStream();
            await file.CopyToAsync(stream, ct);
            return stream.ToArray();
        }

        public static async Task SetMainImageAsync<T>(this List<T> images, IFormFile file, CancellationToken ct) where T : ImageEntity, new()
        {
            if (file == null)
                return;
            // Existing images need their StorageFile loaded, as ProductService.UpdateProductAsync
            // does, because the bytes are written through it.
            var main = images.FirstOrDefault(x => x.IsMain);
            if (main == null)
                images.Add(main = new T { IsMain = true, StorageFile = new StorageFile() });
            main.StorageFile.ImageInBytes = await file.ReadBytesAsync(ct);
        }
    }
}
