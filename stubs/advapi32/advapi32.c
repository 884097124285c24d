/*
 * Stand-in for the four functions of Windows' service control manager (advapi32.dll) that
 * ApplicationDependencyService calls. Mono loads it as libadvapi32.so and passes strings as UTF-8.
 * It keeps a small table of services and their start types in this process; no service runs.
 */
#include <stdlib.h>
#include <strings.h>

#define SERVICE_NO_CHANGE 0xFFFFFFFFu

typedef struct
{
    const char *name;
    unsigned int start_type;
} service_entry;

/* Winmgmt starts automatically (2) on Windows. */
static service_entry services[] = { { "Winmgmt", 2 } };

typedef struct
{
    service_entry *service; /* NULL for a handle to the manager itself */
} service_handle;

static service_handle *new_handle(service_entry *service)
{
    service_handle *handle = malloc(sizeof(service_handle));
    if (handle != NULL)
    {
        handle->service = service;
    }
    return handle;
}

void *OpenSCManager(const char *machine_name, const char *database_name, unsigned int desired_access)
{
    return new_handle(NULL);
}

/* Service names are matched case-insensitively, as Windows does; an unknown name gives NULL. */
void *OpenService(void *manager, const char *service_name, unsigned int desired_access)
{
    size_t i;
    if (manager == NULL || service_name == NULL)
    {
        return NULL;
    }
    for (i = 0; i < sizeof(services) / sizeof(services[0]); i++)
    {
        if (strcasecmp(services[i].name, service_name) == 0)
        {
            return new_handle(&services[i]);
        }
    }
    return NULL;
}

/* Only the start type is kept; SERVICE_NO_CHANGE leaves it as it is. */
int ChangeServiceConfig(void *service, unsigned int service_type, unsigned int start_type, unsigned int error_control,
                        const char *binary_path_name, const char *load_order_group, void *tag_id, const void *dependencies,
                        const char *service_start_name, const char *password, const char *display_name)
{
    service_handle *handle = service;
    if (handle == NULL || handle->service == NULL)
    {
        return 0;
    }
    if (start_type != SERVICE_NO_CHANGE)
    {
        handle->service->start_type = start_type;
    }
    return 1;
}

int CloseServiceHandle(void *handle)
{
    if (handle == NULL)
    {
        return 0;
    }
    free(handle);
    return 1;
}
